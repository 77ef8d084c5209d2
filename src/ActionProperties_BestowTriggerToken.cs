/*
 * Exposes one native bestow-token trigger action to a property grid by holding a raw pointer to it
 * and forwarding every read, write, reorder and serialize call to an InternalInterface function.
 * Nothing is cached on the managed side, so each property read returns the native object's current
 * value. The pointer field holds its default null until SetBaseAction is called, so that call has
 * to come before any other member is used.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_BestowTriggerToken : ManagedActionProperties
    {
        /// <summary>
        /// The constructor only forwards its two arguments to the base class; it neither creates
        /// nor looks up a native action.
        /// </summary>
        public ActionProperties_BestowTriggerToken(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_BestowTriggerToken* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            // A C# pointer cast keeps the address unchanged, so every TriggerAction__ call in this
            // class relies on this action beginning with its TriggerAction part.
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The old pointer goes to TriggerAction__dt before the field is overwritten, because
            // after the assignment this wrapper no longer holds it.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            // The cast is unchecked, so the caller must pass an action of this kind; otherwise the
            // Token accessors would receive an object of another type.
            this.action = (GAME.Action_BestowTriggerToken*)newAction;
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
            // The grid edits Token with TriggerTokenEditor; each read copies the native text into
            // a new managed string, so the returned string is a separate copy.
            get
            {
                return new string(InternalInterface.Action_BestowTriggerToken__Token(action));
            }
            set
            {
                // The value passes through ConvertString before the native setter receives it.
                InternalInterface.Action_BestowTriggerToken__SetToken(action, InternalInterface.ConvertString(value));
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
