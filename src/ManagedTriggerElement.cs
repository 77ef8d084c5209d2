/*
 * Base for trigger tree elements that remember the list index chosen when they were created;
 * IsOfIndex compares against it.
 */
using System.Windows.Forms;
using static GAME;

namespace QuestEditor
{
	public class ManagedTriggerElement : ManagedUIElement
	{
		int						selectionIndex;

		public ManagedTriggerElement(int _index, Form _parentForm) : base(_parentForm)
		{ 
			selectionIndex = _index;
		}

		public bool IsOfIndex(int _index)
		{ return selectionIndex == _index; }

		public int GetSelectionIndex() { return selectionIndex;	}
	}
}
