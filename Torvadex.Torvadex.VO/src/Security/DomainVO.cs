/*
 * Holds a domain name and offers a helper that splits a login into its user and domain parts.
 */
using System;

namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Value object to specify a domain
    /// </summary>
    public class DomainVO
    {
        #region Public Properties

        public string Name { get; set; }

        #endregion

        #region Static Methods

        public static bool ExtractUserAndDomain(string login, out string userLogin, out string userDomain)
        {
            userLogin = userDomain = string.Empty;
            if (string.IsNullOrEmpty(login))
            {
                return false;
            }

            string[] items = login.Split(new char[] { '@' });
            if (items.Length == 2)
            {
                userLogin = items[0];
                userDomain = items[1];
                return true;
            }

            items = login.Split(new char[] { '\\' });
            if (items.Length == 2)
            {
                userLogin = items[1];
                userDomain = items[0];
                return true;
            }

            return false;
        }

        #endregion
    }
}
