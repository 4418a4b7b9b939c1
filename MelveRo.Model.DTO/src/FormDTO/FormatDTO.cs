// The format of a cell is Torvadex.Torvadex.VO's FormFormatVO (number, alignment, font, border, fill, size).
global using FormatDTO = Torvadex.Torvadex.VO.Forms.FormFormatVO;
