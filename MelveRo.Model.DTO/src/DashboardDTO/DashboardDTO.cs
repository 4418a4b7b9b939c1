/*
 * Holds a dashboard's code, name, description, size, its list of tabs and the index of the
 * selected tab. The constructor starts Tabs as an empty list. GetTab resolves TabIndex against
 * that list and returns null instead of throwing when the index is out of range.
 */
using System.Collections.Generic;
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardDTO
    {
        private long code;
        private string _name;
        private string _description;
        private List<DashboardTabDTO> _tabs;
        private int _tabIndex;
        private int _width;
        private int _height;
        /// <summary>
        /// Defaults to 12 unless set. Nothing in this class reads it.
        /// </summary>
        private int _steps = 12;
        private long? _cmsContentCode;

        public long Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }


        public List<DashboardTabDTO> Tabs
        {
            get { return _tabs; }
            set { _tabs = value; }
        }


        public int TabIndex
        {
            get { return _tabIndex; }
            set { _tabIndex = value; }
        }


        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }


        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

               public int Steps
        {
            get { return _steps; }
            set { _steps = value; }
        }

               public long? CmsContentCode
        {
            get { return _cmsContentCode; }
            set { _cmsContentCode = value; }
        }

               public DashboardDTO()
        {
            _tabs = new List<DashboardTabDTO>();
        }

               /// <summary>
               /// Bounds-checks TabIndex against Tabs. With three tabs, index 2 returns the third
               /// tab, and index 3 or -1 returns null. Throws if Tabs was set to null, because
               /// Count is read on it.
               /// </summary>
               public DashboardTabDTO GetTab()
        {
            if (0 <= _tabIndex && _tabIndex < _tabs.Count)
            {
                return _tabs[_tabIndex];
            }
            else
            {
                return null;
            }
        }
    }
}
