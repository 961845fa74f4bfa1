/*
 * Wraps a WorkResultItem as a row of a flat Gtk node list, showing its Title in column 0 and Grade
 * in column 1.
 */
using Gtk;
using DORVEREX.Linux.Core;

namespace DORVEREX.Linux.GUI
{
	[TreeNode (ListOnly=true)]
	public class WorkResultItemTreeNode : TreeNode
	{
		WorkResultItem result;
		public WorkResultItemTreeNode (WorkResultItem result)
		{
			this.result = result;
		}
		
		[TreeNodeValue(Column=0)]
        public string Title {
            get {return result.Title;}
        }
        
        [TreeNodeValue(Column=1)]
        public int Grade {
            get { return result.Grade; }
        }
	}
}
