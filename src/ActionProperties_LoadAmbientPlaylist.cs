/*
 * Adapts a native load-ambient-playlist trigger action for a property grid through a raw pointer.
 * Its one specific property, Ambient, is an asset name chosen with AssetChooserCopy. The remaining
 * members reach the shared TriggerAction part by upcasting the same pointer. Nothing is cached,
 * and the pointer is null until SetBaseAction is called.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_LoadAmbientPlaylist : ManagedActionProperties
    {
        public ActionProperties_LoadAmbientPlaylist(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_LoadAmbientPlaylist* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The outgoing pointer is passed to TriggerAction__dt before it is overwritten. On the
            // first call it is still the null default.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            // No type check happens here; a pointer to a different action kind would reach the
            // Ambient accessors unchanged.
            this.action = (GAME.Action_LoadAmbientPlaylist*)newAction;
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
        public unsafe string Ambient
        {
            get
            {
                // Each read returns a freshly built managed copy of the native text.
                return new string(InternalInterface.Action_LoadAmbientPlaylist__Ambient(action));
            }
            set
            {
                InternalInterface.Action_LoadAmbientPlaylist__SetAmbient(action, InternalInterface.ConvertString(value));
            }
        }

        /// <summary>
        /// Writing to the stream is delegated entirely to the base TriggerAction routine.
        /// </summary>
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
