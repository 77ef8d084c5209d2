/*
 * Exposes a native remove-trigger-token action to a property grid through a raw pointer. Token is
 * edited with TriggerTokenEditor rather than the asset chooser used by most other actions. All
 * other members use the shared TriggerAction__ functions on the upcast pointer. Values are never
 * cached, and the pointer is null until SetBaseAction stores one.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_RemoveTriggerToken : ManagedActionProperties
    {
        public ActionProperties_RemoveTriggerToken(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_RemoveTriggerToken* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The previous pointer is handed to TriggerAction__dt before it is replaced, since the
            // assignment discards it.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            // The cast is unchecked, so a caller passing another action kind would send that
            // object to the Token accessors.
            this.action = (GAME.Action_RemoveTriggerToken*)newAction;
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
        [System.ComponentModel.EditorAttribute(typeof(TriggerTokenEditor), typeof(UITypeEditor))]
        [System.ComponentModel.EditorAttribute(typeof(TriggerTokenEditor), typeof(UITypeEditor))]
        public unsafe string Token
        {
            get
            {
                // The getter returns a new managed copy of the native token text.
                return new string(InternalInterface.Action_RemoveTriggerToken__Token(action));
            }
            set
            {
                InternalInterface.Action_RemoveTriggerToken__SetToken(action, InternalInterface.ConvertString(value));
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
        /// <summary>
        /// Comments live on the TriggerAction base and come back as a fresh managed string.
        /// </summary>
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
