/*
 * Presents a native fade-out-music trigger action in a property grid. It adds no properties beyond
 * the DelayTime that all trigger actions share. Every member forwards to an InternalInterface
 * TriggerAction__ function through the single stored pointer. That pointer is null until
 * SetBaseAction assigns it, so callers must set it first.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_FadeOutMusic : ManagedActionProperties
    {
        public ActionProperties_FadeOutMusic(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_FadeOutMusic* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // TriggerAction__dt receives the old pointer before it is replaced; after the
            // assignment the wrapper has no reference to it.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_FadeOutMusic*)newAction;
        }
        public override unsafe void RemoveFromParent()
        {
            InternalInterface.TriggerAction__RemoveFromParent((GAME.TriggerAction*)action);
        }
        public override unsafe void MoveUpInParent()
        {
            // Reordering is carried out on the native parent's list; the pointer held here does
            // not change.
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
        /// DelayTime goes straight to the native TriggerAction time value with no validation or
        /// caching.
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
