/*
 * One model table placed in a context at X and Y, with a size. The constructor sets Width to 100,
 * while Height stays 0 until it is assigned.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelContextTableVO {
        
		#region Properties

        public int Code {
            get; set;
        }

		public ModelTableVO ModelTable {
			get; set;
		}

		public string Name {
			get; set;
		}

		public int X {
			get; set;
		}

		public int Y {
			get; set;
		}

		public int Width {
			get; set;
		}

		public int Height {
			get; set;
		}
		
		#endregion Properties

		#region Constructor

		public ModelContextTableVO() {
			Width = 100;
		}

		#endregion Constructor
	}
}
