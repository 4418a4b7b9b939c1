using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// Dimension's level representation.
	/// </summary>	
	[Serializable]
	[DataContract]
	public class LevelVO
    {
		/// <summary>
		/// Level's identifier.
		/// </summary>
		[DataMember]
		private int id;

		/// <summary>
		/// Level's name.
		/// </summary>
		[DataMember]
		private String name;

		/// <summary>
		/// Default constructor
		/// </summary>
		public LevelVO()
		{
		}

		/// <summary>
		/// Clones the numbered Level VO.
		/// </summary>
		public LevelVO Clone()
		{
			// Creates an independent copy with the same id and name.
			return new LevelVO(this.getId(), this.getName());
		}

        public LevelVO(Int32 id, String name)
        {
            this.setId(id);
            this.setName(name);
        }

        public void setId(Int32 id)
        {
            this.id = id;
        }

        public void setName(String name)
        {
            this.name = name;
        }

        public Int32 getId()
        {
            return this.id;
        }

        public String getName()
        {
            return this.name;
        }
    }
}
