/*
 * Base for every editor object placed in the tree. It holds the owning form and the parent
 * element, and it provides do-nothing virtual hooks for serializing, comments, removal, reordering
 * and managed-list removal, which subclasses override.
 */
using static GAME;
using System.Windows.Forms;

namespace QuestEditor {
	public partial class ManagedUIElement : IManagedComment {
		Form 				parentForm;
		/// <summary>
		/// Set through SetParentElement. OnNodeDelete uses it to drop a deleted wrapper from its
		/// parent's list.
		/// </summary>
		ManagedUIElement	parentElement;

		public ManagedUIElement(Form _parentForm) {
			parentForm = _parentForm;
			parentElement = null;
		}

		public virtual unsafe void Serialize(IOStream *stream) { }

		public void SetParentForm(Form parentform) {
			parentForm = parentform;
		}

		public Form GetParentForm() {
			return parentForm;
		}

		public void SetParentElement(ManagedUIElement parentElement) {
			this.parentElement = parentElement;
		}

		public ManagedUIElement GetParentElement() {
			return parentElement;
		}

		#region IManagedComment Implementation

		public virtual void SetComments(string comments) { }
		/// <summary>
		/// An empty string here means the tree draws no "// comment" suffix, because
		/// GenerateCommentText skips empty text.
		/// </summary>
		public virtual string GetComments() { return ""; }

		#endregion

		/// <summary>
		/// A native copy of the text, for the native setters.
		/// </summary>
		public static unsafe sbyte* ConvertString(string text) {
			return GAME.ConvertString(text);
		}

		public virtual void RemoveFromParent() { }
		public virtual void MoveUpInParent() { }
		public virtual void MoveDownInParent() { }
		public virtual void RemoveFromManagedList(object obj) {

		}
	}
}
