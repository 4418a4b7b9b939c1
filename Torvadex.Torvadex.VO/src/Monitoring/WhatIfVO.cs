/*
 * Holds a what-if selection: a dimension and member with a level, a StartMember flag, and page and
 * restriction filter lists. No constructor sets anything, so both lists are null and Level is zero
 * until assigned.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.Monitoring
{
    public class WhatIfVO
    {
        public string DimensionId
        {
            get { return _dimensionId; }
            set { _dimensionId = value; }
        }

        public bool StartMember
        {
            get { return _startMember; }
            set { _startMember = value; }
        }

        /// <summary>
        /// Stores the list reference as given, so later changes to the caller's list are seen here.
        /// </summary>
        public List<FormFilterVO> Pages
        {
            get { return _pages; }
            set { _pages = value; }
        }

        public List<FormFilterVO> Restrictions
        {
            get { return _restrictions; }
            set { _restrictions = value; }
        }

        public string MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        #region  Variaveis
        private string _dimensionId;
        private string _memberId;
        private int _level;
        private List<FormFilterVO> _pages;
        private List<FormFilterVO> _restrictions;
        private bool _startMember;
        #endregion
    }
}
