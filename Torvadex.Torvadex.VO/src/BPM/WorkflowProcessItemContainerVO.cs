/*
 * Base for items that hold nested items; the constructor gives each container its own collection,
 * whose Parent is the container itself.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public abstract class WorkflowProcessItemContainerVO : WorkflowProcessItemVO
	{
		private WorkflowProcessItemCollectionVO _items;

		public WorkflowProcessItemCollectionVO Items 
        {
            get { return _items; }
        }

        public WorkflowProcessItemContainerVO()
		{
			_items = new WorkflowProcessItemCollectionVO(this);
		}
	}
}
