/*
 * Wraps a native load-music-playlist trigger action so a property grid can edit it. The single
 * Music property is picked with AssetChooserCopy and forwarded to Action_LoadMusicPlaylist__
 * functions. Every other member casts the pointer to TriggerAction* and uses the shared functions.
 * The pointer starts null and is only set by SetBaseAction.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_LoadMusicPlaylist : ManagedActionProperties
    {
        public ActionProperties_LoadMusicPlaylist(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_LoadMusicPlaylist* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // Before storing newAction, the previously held action is passed to TriggerAction__dt.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            // The cast trusts the caller to pass a playlist action, since nothing here verifies
            // the kind.
            this.action = (GAME.Action_LoadMusicPlaylist*)newAction;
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
                // Each read yields a new managed string copied from native memory.
                return new string(InternalInterface.Action_LoadMusicPlaylist__Music(action));
            }
            set
            {
                InternalInterface.Action_LoadMusicPlaylist__SetMusic(action, InternalInterface.ConvertString(value));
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
        /// The comment text is copied out of native memory on each call, so editing the result does
        /// not change the action.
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
