/*
 * Declares a bool delegate taking a tree node and a design element.
 */
namespace PellaZo
{
	public delegate bool RefreshTreeNodeHandler(System.Windows.Forms.TreeNode node,PellaZoDom.DesignElement element);
}
