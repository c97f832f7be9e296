/*
 * Declares a callback type that takes one WinForms TreeNode and returns nothing.
 */
namespace SyMenu.Controls;

public delegate void TreeNodeEventHandler(System.Windows.Forms.TreeNode tn);
