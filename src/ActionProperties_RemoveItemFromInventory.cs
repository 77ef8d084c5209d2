/*
 * Presents a native remove-item-from-inventory trigger action in a property grid via a raw
 * pointer. The Item name is chosen with AssetChooserCopy and forwarded to its own native
 * accessors. Delay, comments, serialization and reordering use the shared TriggerAction functions
 * on the upcast pointer. No state is kept besides the pointer, which is null until SetBaseAction
 * runs.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_RemoveItemFromInventory : ManagedActionProperties
    {
        public ActionProperties_RemoveItemFromInventory(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_RemoveItemFromInventory* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The old action goes to TriggerAction__dt before the field changes; afterwards only
            // the new pointer is held.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_RemoveItemFromInventory*)newAction;
        }
        public override unsafe void RemoveFromParent()
        {
            // The action leaves its parent's list natively, and this wrapper still holds the same
            // pointer value.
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
        public unsafe string Item
        {
            get
            {
                // Each read copies the native item name into a new managed string.
                return new string(InternalInterface.Action_RemoveItemFromInventory__Item(action));
            }
            set
            {
                // The item name passes through ConvertString before the native setter stores it.
                InternalInterface.Action_RemoveItemFromInventory__SetItem(action, InternalInterface.ConvertString(value));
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
