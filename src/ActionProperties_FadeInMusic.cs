/*
 * Lets a property grid edit a native fade-in-music trigger action through a raw pointer. This
 * action type exposes no fields of its own here, so DelayTime is its only grid property. Every
 * member calls one TriggerAction__ function on the upcast pointer, which relies on the cast
 * leaving the address unchanged. SetBaseAction must run before anything else, since the pointer
 * starts null.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_FadeInMusic : ManagedActionProperties
    {
        public ActionProperties_FadeInMusic(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_FadeInMusic* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The previous action is handed to TriggerAction__dt before the field takes the new
            // pointer.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_FadeInMusic*)newAction;
        }
        public override unsafe void RemoveFromParent()
        {
            // Removal from the parent list is done natively, and the wrapper's pointer is left as
            // it was.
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
        /// The delay is a float on the shared TriggerAction part. It is read and written directly,
        /// with no range check on this side.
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
