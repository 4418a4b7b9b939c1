using System;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe do Item do Intelisense
    /// </summary>
    public class FormulaSpecialIntelisenseItemVO
    {
        #region Fields
        /// <summary>
        /// Tipo do Item do Intelisense
        /// </summary>
        private FormulaSpecialIntelisenseItemType _type;
        /// <summary>
        /// Posição inicial do segmento que deve ser substituido
        /// </summary>
        private int _positionBegin;
        /// <summary>
        /// Posição final do segmento que deve ser substituido
        /// </summary>
        private int _positionEnd;
        /// <summary>
        /// Texto que vai aparecer na tela
        /// </summary>
        private string _text;
        /// <summary>
        /// Valor do texto que será substituido caso o item seja selecionado
        /// </summary>
        private string _value;
        /// <summary>
        /// Segundo valor do texto que será substituido caso o item seja selecionado
        /// </summary>
        private string _value2;
        /// <summary>
        /// Parte do texto em negrito (inicio)
        /// </summary>
        private int _boldBegin;
        /// <summary>
        /// Parte do texto em negrito (fim)
        /// </summary>
        private int _boldEnd;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Tipo do Item do Intelisense
        /// </summary>
        public FormulaSpecialIntelisenseItemType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// Posição inicial do segmento que deve ser substituido
        /// </summary>
        public int PositionBegin
        {
            // Begin and end mark the segment of the typed text that a selected item replaces.
            get
            {
                return _positionBegin;
            }
            set
            {
                _positionBegin = value;
            }
        }
        /// <summary>
        /// Posição final do segmento que deve ser substituido
        /// </summary>
        public int PositionEnd
        {
            get
            {
                return _positionEnd;
            }
            set
            {
                _positionEnd = value;
            }
        }
        /// <summary>
        /// Texto que vai aparecer na tela
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        /// <summary>
        /// Valor do texto que será substituido caso o item seja selecionado
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        /// <summary>
        /// Segundo valor do texto que será substituido caso o item seja selecionado
        /// </summary>
        public string Value2
        {
            get
            {
                // Never returns null: an unset or null second value reads as an empty string, so
                // callers can concatenate it directly.
                if (string.IsNullOrEmpty(_value2))
                    return string.Empty;
                return _value2;
            }
            set
            {
                _value2 = value;
            }
        }
        /// <summary>
        /// Parte do texto em negrito (inicio)
        /// </summary>
        public int BoldBegin
        {
            // BoldBegin and BoldEnd mark which part of Text is shown in bold, for example the part
            // that matches what was typed.
            get
            {
                return _boldBegin;
            }
            set
            {
                _boldBegin = value;
            }
        }
        /// <summary>
        /// Parte do texto em negrito (fim)
        /// </summary>
        public int BoldEnd
        {
            get
            {
                return _boldEnd;
            }
            set
            {
                _boldEnd = value;
            }
        }
        #endregion Properties
    }
}
