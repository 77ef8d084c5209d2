/*
 * Lets a property grid edit a native load-event-music trigger action through a stored pointer.
 * Music is the only action-specific property and uses the AssetChooserCopy editor. Comments,
 * delay, serialization and list reordering go through the shared TriggerAction__ functions. Each
 * call reads or writes native state directly, and the pointer must be set by SetBaseAction before
 * use.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_LoadEventMusic : ManagedActionProperties
    {
        public ActionProperties_LoadEventMusic(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_LoadEventMusic* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // TriggerAction__dt receives the previous action first, because the assignment that
            // follows drops this wrapper's only reference to it.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_LoadEventMusic*)newAction;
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
        public unsafe string Music
        {
            get
            {
                // The getter copies the native music name into a new managed string on every read.
                return new string(InternalInterface.Action_LoadEventMusic__Music(action));
            }
            set
            {
                // ConvertString prepares the value before it reaches the native setter.
                InternalInterface.Action_LoadEventMusic__SetMusic(action, InternalInterface.ConvertString(value));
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
        /// The delay is a float read and written on the TriggerAction base with no range check
        /// here.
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
