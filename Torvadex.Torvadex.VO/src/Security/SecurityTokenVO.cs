/*
 * Holds a token id fixed at construction, a settable data string and a claim collection created
 * with the token; Claims has no setter, so callers fill the existing collection.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public class SecurityTokenVO
    {
        private string _id;
        private string _data;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public ClaimCollectionVO Claims
        {
            get { return _claims; }
        }

        private ClaimCollectionVO _claims = new ClaimCollectionVO();

        public SecurityTokenVO(string id)
        {
            _id = id;
        }

    }
}
