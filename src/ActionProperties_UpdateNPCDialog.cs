/*
 * Presents a native update-NPC-dialog trigger action in a property grid. Two asset names, NPC and
 * DialogPak, are chosen with AssetChooserCopy and forwarded to Action_UpdateNPCDialog__ getter and
 * setter pairs. Delay, comments, serialization and reordering use the TriggerAction base functions
 * after an address-preserving upcast. Nothing is cached in managed fields. The pointer must be set
 * through SetBaseAction before any property is read.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_UpdateNPCDialog : ManagedActionProperties
    {
        public ActionProperties_UpdateNPCDialog(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_UpdateNPCDialog* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // TriggerAction__dt receives the current pointer first, because once newAction is
            // stored the wrapper no longer references the old action.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            // The cast does not verify the action kind, so the caller must pass an update-dialog
            // action.
            this.action = (GAME.Action_UpdateNPCDialog*)newAction;
        }
        public override unsafe void RemoveFromParent()
        {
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
            get
            {
                // Each read copies the native NPC name into a new managed string.
                return new string(InternalInterface.Action_UpdateNPCDialog__NPC(action));
            }
            set
            {
                InternalInterface.Action_UpdateNPCDialog__SetNPC(action, InternalInterface.ConvertString(value));
            }
        }
        /// <summary>
        /// DialogPak uses the same asset chooser and copy-on-read pattern as NPC, with its own
        /// native accessor pair.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string DialogPak
        {
            get
            {
                return new string(InternalInterface.Action_UpdateNPCDialog__DialogPak(action));
            }
            set
            {
                InternalInterface.Action_UpdateNPCDialog__SetDialogPak(action, InternalInterface.ConvertString(value));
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
        /// <summary>
        /// DelayTime is read and written on the shared TriggerAction part through the upcast
        /// pointer.
        /// </summary>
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
