/*
 * Holds an exported file as a name with extension plus its raw bytes, each exposed through a plain
 * get/set property over a private field with no checks.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ExportObjectDTO
    {
        #region Members

        /// <summary>
        /// File name with extension
        /// </summary>
        private string _fileNameWithExtension;

        /// <summary>
        /// Binary data
        /// </summary>
        private byte[] _data;

        #endregion

        #region Properties

        public string FileNameWithExtension
        {
            get
            {
                return _fileNameWithExtension;
            }
            set
            {
                _fileNameWithExtension = value;
            }
        }

        /// <summary>
        /// The array reference is returned and stored as is, so changes made through it are seen by
        /// every holder.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        #endregion
    }
}
