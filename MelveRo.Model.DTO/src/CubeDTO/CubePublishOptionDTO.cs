/*
 * Pairs one CubePublishOptions value with a text and a Selected flag.
 */
using System;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubePublishOptionDTO
    {
        /// <summary>
        /// Type and Text start at their defaults, and Selected starts false until it is set.
        /// </summary>
        private CubePublishOptions _type;
        private string _text;
        private bool _selected;

        public CubePublishOptions Type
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
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }
    }
}
