/*
 * Links a user, by user code, to an artifact code under an alias, with an optional code of its
 * own. Both integer codes are nullable. The three-argument constructor is the four-argument one
 * with Code fixed to null.
 */
using System;

namespace Torvadex.Torvadex.VO
{
    public class UserArtifactVO
    {
        private Nullable<int> _code;
        private Nullable<int> _artifactCode;
        private string _userCode;
        private string _alias;

        public Nullable<int> Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public Nullable<int> ArtifactCode
        {
            get { return _artifactCode; }
            set { _artifactCode = value; }
        }

        public string UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        public UserArtifactVO(Nullable<int> code, Nullable<int> artifactCode, string userCode, string alias)
        {
            this.Code = code;
            this.ArtifactCode = artifactCode;
            this.UserCode = userCode;
            this.Alias = alias;
        }

        /// <summary>
        /// Leaves Code null and sets every other member exactly as the four-argument constructor
        /// does.
        /// </summary>
        public UserArtifactVO(Nullable<int> artifactCode, string userCode, string alias)
        {
            this.Code = null;
            this.ArtifactCode = artifactCode;
            this.UserCode = userCode;
            this.Alias = alias;
        }
    }
}
