/*
 * Wraps a native clear-NPC-dialog trigger action for editing in a property grid, keeping only a
 * raw pointer to it. The NPC property and the shared comment, delay, serialize and reorder members
 * each call one InternalInterface function with that pointer. Because nothing is cached, the grid
 * always shows live native state. The pointer stays null from construction until SetBaseAction
 * supplies one.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_ClearNPCDialog : ManagedActionProperties
    {
        /// <summary>
        /// Only the base class receives the selection index and parent form; no native action is
        /// attached here.
        /// </summary>
        public ActionProperties_ClearNPCDialog(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_ClearNPCDialog* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // Order matters: the current pointer goes to TriggerAction__dt first, because the
            // assignment below discards it. On the very first call that pointer is still the null
            // default.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_ClearNPCDialog*)newAction;
        }
        public override unsafe void RemoveFromParent()
        {
            // Detaching happens entirely in native code, and this wrapper keeps its pointer
            // afterwards.
            InternalInterface.TriggerAction__RemoveFromParent((GAME.TriggerAction*)action);
        }
        public override unsafe void MoveUpInParent()
        {
            InternalInterface.TriggerAction__MoveUpInParent((GAME.TriggerAction*)action);
        }
        public override unsafe void MoveDownInParent()
        {
            InternalInterface.TriggerAction__MoveDownInParent((GAME.TriggerAction*)action);
        }

        //properties
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string NPC
        {
            // The grid edits NPC through AssetChooserCopy. Each read builds a fresh managed string
            // from the native text.
            get
            {
                return new string(InternalInterface.Action_ClearNPCDialog__NPC(action));
            }
            set
            {
                InternalInterface.Action_ClearNPCDialog__SetNPC(action, InternalInterface.ConvertString(value));
            }
        }

        public override unsafe void Serialize(GAME.IOStream* stream)
        {
            InternalInterface.TriggerAction__Serialize((GAME.TriggerAction*)action, stream);
        }
        public override unsafe void SetComments(string comment)
        {
            InternalInterface.TriggerAction__SetComments((GAME.TriggerAction*)action, InternalInterface.ConvertString(comment));
        }
        public override unsafe string GetComments()
        {
            return new string(InternalInterface.TriggerAction__GetComments((GAME.TriggerAction*)action));
        }
        public unsafe float DelayTime
        {
            get
            {
                return InternalInterface.TriggerAction__GetTime((GAME.TriggerAction*)action);
            }
            set
            {
                InternalInterface.TriggerAction__SetTime((GAME.TriggerAction*)action, value);
            }
        }
    }
}
