// The format of a cell is 005's FormFormatVO (number, alignment, font, border, fill, size).
global using FormatDTO = Torvadex.Torvadex.VO.Forms.FormFormatVO;
