/*
 * Pairs a 64-bit icon code with a class-name string, each stored in a private field behind a plain
 * getter and setter.
 */
namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExplorerIconDTO
    {
        #region Propriedades Públicas
        private long _iconCode;

        public long IconCode
        {
            get { return _iconCode; }
            set { _iconCode = value; }
        }

        private string _iconClassName;

        public string IconClassName
        {
            get { return _iconClassName; }
            set { _iconClassName = value; }
        }
        #endregion
    }
}
