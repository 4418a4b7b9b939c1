/*
 * Holds exported content as a raw byte array, which is null until assigned.
 */
namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExportDTO
    {

        private byte[] _data;
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
            
        }


    }
}
