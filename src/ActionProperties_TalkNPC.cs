/*
 * Wraps a native talk-NPC trigger action for editing in a property grid. It exposes an NPC name
 * picked with AssetChooserCopy and a DoDialogWindow flag, both forwarded to Action_TalkNPC__
 * functions with the stored pointer. Shared TriggerAction functions cover delay, comments,
 * serialization and reordering. The pointer is null from construction until SetBaseAction supplies
 * it.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_TalkNPC : ManagedActionProperties
    {
        public ActionProperties_TalkNPC(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_TalkNPC* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The old action is passed to TriggerAction__dt before the field takes the new one;
            // the new pointer's kind is not checked.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_TalkNPC*)newAction;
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
                // The getter copies the native NPC name into a fresh managed string.
                return new string(InternalInterface.Action_TalkNPC__NPC(action));
            }
            set
            {
                InternalInterface.Action_TalkNPC__SetNPC(action, InternalInterface.ConvertString(value));
            }
        }
        /// <summary>
        /// DoDialogWindow is a bool read and written directly on the native action.
        /// </summary>
        public unsafe bool DoDialogWindow
        {
            get
            {
                return InternalInterface.Action_TalkNPC__DoDialogWindow(action);
            }
            set
            {
                InternalInterface.Action_TalkNPC__SetDoDialogWindow(action, value);
            }
        }
        public override unsafe void Serialize(GAME.IOStream* stream)
        {
            // The whole action is written by the shared TriggerAction serializer to the caller's
            // stream.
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
