/*
 * Exposes a native kill-creature trigger action to a property grid. The grid shows a creature
 * record name picked with AssetChooserCopy, a re-fire flag, and the shared DelayTime. Every
 * accessor forwards the stored raw pointer to InternalInterface, so values are never held in
 * managed fields. SetBaseAction must be called first, because the pointer is null after
 * construction.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_KillCreature : ManagedActionProperties
    {
        public ActionProperties_KillCreature(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_KillCreature* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            // The address is returned unchanged as the base type, which the shared TriggerAction__
            // calls depend on.
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The current action goes to TriggerAction__dt before the new one is stored; reversing
            // the order would pass the new action instead.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_KillCreature*)newAction;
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
        public unsafe string CreatureDatabaseRecord
        {
            get
            {
                // Each read copies the native record name into a new managed string.
                return new string(InternalInterface.Action_KillCreature__CreatureDatabaseRecord(action));
            }
            set
            {
                InternalInterface.Action_KillCreature__SetCreatureDatabaseRecord(action, InternalInterface.ConvertString(value));
            }
        }
        /// <summary>
        /// CanReFire uses the kill-creature action's own native getter and setter, not the shared
        /// TriggerAction functions.
        /// </summary>
        public unsafe bool CanReFire
        {
            get
            {
                return InternalInterface.Action_KillCreature__CanReFire(action);
            }
            set
            {
                InternalInterface.Action_KillCreature__SetCanReFire(action, value);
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
