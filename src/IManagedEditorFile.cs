/*
 * Abstract base for a document open in the editor. It keeps a file name that is only ever replaced
 * by a non-empty value, and it declares the operations the tree view calls on a loaded document:
 * filling the tree, reacting to node clicks, deletes and moves, saving, handling tokens and
 * reporting unsaved edits.
 */
using System;
using static GAME;
using System.Windows.Forms;
using System.Collections;

namespace QuestEditor
{
	public abstract class IManagedEditorFile : ManagedUIElement
	{
		private string 				filename;
		private bool				hasFilename;

		protected ArrayList			managedSelectedActions;
		protected ArrayList			managedSelectedConditions;
		protected ArrayList			managedTriggers;

		public IManagedEditorFile(Form parentForm) : base (parentForm) 
			{ hasFilename = false; }

		#region Public Accessors
		
		public virtual String Filename
		{
			get { return filename; }
			// A null or empty value is ignored, so a document that already has a name keeps it.
			// This setter is also the only place hasFilename becomes true.
			set 
			{
				if (value != null && value.Length != 0)
				{
					filename = value;
					hasFilename = true;
				}
			}
		}
	
		public virtual bool HasFilename()
		{ return hasFilename; }
		
		#endregion 

		#region Abstract Declarations
		
		public abstract void ExportTreeDisplay(TreeView treeView);
		public abstract override unsafe void Serialize(IOStream *stream);

		public abstract void OnNodeSingleClick();
		public abstract void OnNodeDoubleClick(TreeNode node, int mouseX, int mouseY);
		public abstract void OnAddNewTrigger(TreeNode selectedNode);

		public abstract bool OnNodeDelete(TreeNode selectedNode);
		public abstract bool OnNodeMoveUp(TreeNode selectedNode);
		public abstract bool OnNodeMoveDown(TreeNode selectedNode);

		public abstract bool Save();

		public abstract void	HandleTokenSelection(object selectedObject, string selectedToken);
		public abstract string	GetFileType();

		public abstract bool	ContainsToken(string token);
		public abstract void	RemoveTokenReferences(string token);

		public abstract bool	HasBeenEditted();

		#endregion
	}
}
