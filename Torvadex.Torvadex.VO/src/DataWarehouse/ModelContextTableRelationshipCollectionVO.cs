/*
 * Holds the links between context tables, each joining a source table and column to a destination
 * table and column. Create builds new links with codes that are unique within this list.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelContextTableRelationshipCollectionVO : IEnumerable<ModelContextTableRelationshipVO> {

		#region Attributes
		
		private List<ModelContextTableRelationshipVO> _relationships = new List<ModelContextTableRelationshipVO>();

		#endregion Attributes

		#region Constructor

		public ModelContextTableRelationshipCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _relationships.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write does nothing.
		/// </summary>
		public ModelContextTableRelationshipVO this[int index] {
			get {
				if (index < 0 || index >= _relationships.Count) {
					return null;
				}
				return _relationships[index];
			}
			set {
				if (index < 0 || index >= _relationships.Count) {
					return;
				}
				_relationships[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelContextTableRelationshipVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		/// <summary>
		/// Enumeration goes by index and rereads Count, so links appended while looping are yielded
		/// too.
		/// </summary>
		public IEnumerator<ModelContextTableRelationshipVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelContextTableRelationshipVO> Members	

		#region Methods

		public void Add(ModelContextTableRelationshipVO modelContext) {
			_relationships.Add(modelContext);
		}

		public ModelContextTableRelationshipVO Create(ModelContextTableVO tableSource, ModelTableColumnVO columnSource, ModelContextTableVO tableDestination, ModelTableColumnVO columnDestination) {
			// The code search fills gaps: with -1 and -3 in use, -1 is taken, so the code becomes
			// -2, which is free.
			ModelContextTableRelationshipVO modelContextTableRelationship = new ModelContextTableRelationshipVO { Code = -1 };
			while (_relationships.Find(c => c.Code == modelContextTableRelationship.Code) != null) {
				modelContextTableRelationship.Code--;
			}
			// The arguments are stored as given, with no null or duplicate check, so the same pair
			// of columns can be linked twice.
			modelContextTableRelationship.TableSource = tableSource;			
			modelContextTableRelationship.ColumnSource = columnSource;
			modelContextTableRelationship.TableDestination = tableDestination;			
			modelContextTableRelationship.ColumnDestination = columnDestination;
			this.Add(modelContextTableRelationship);
			return modelContextTableRelationship;
		}
		
		#endregion Methods
	}
}
