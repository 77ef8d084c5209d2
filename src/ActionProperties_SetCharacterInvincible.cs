/*
 * Lets a property grid edit a native set-character-invincible trigger action through a raw
 * pointer. The grid shows an Npc name chosen with AssetChooserCopy, an Invincible flag, a
 * CanReFire flag and the shared DelayTime. The action-specific accessors call
 * Action_SetCharacterInvincible__ functions. Reordering, comments and serialization go through the
 * TriggerAction base. The pointer holds null until SetBaseAction assigns it.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_SetCharacterInvincible : ManagedActionProperties
    {
        public ActionProperties_SetCharacterInvincible(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_SetCharacterInvincible* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            // The upcast leaves the address as is, so the TriggerAction functions depend on the
            // base part being first in the native object.
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // Order matters: TriggerAction__dt is given the current action before the new pointer
            // replaces it.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_SetCharacterInvincible*)newAction;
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
        public unsafe string Npc
        {
            get
            {
                // Each read builds a new managed string from the native NPC name.
                return new string(InternalInterface.Action_SetCharacterInvincible__Npc(action));
            }
            set
            {
                InternalInterface.Action_SetCharacterInvincible__SetNpc(action, InternalInterface.ConvertString(value));
            }
        }
        /// <summary>
        /// Invincible is passed straight to and from the native action with no conversion.
        /// </summary>
        public unsafe bool Invincible
        {
            get
            {
                return InternalInterface.Action_SetCharacterInvincible__Invincible(action);
            }
            set
            {
                InternalInterface.Action_SetCharacterInvincible__SetInvincible(action, value);
            }
        }
        /// <summary>
        /// This CanReFire belongs to the invincibility action's own accessors, separate from the
        /// same-named flag on the kill-creature action.
        /// </summary>
        public unsafe bool CanReFire
        {
            get
            {
                return InternalInterface.Action_SetCharacterInvincible__CanReFire(action);
            }
            set
            {
                InternalInterface.Action_SetCharacterInvincible__SetCanReFire(action, value);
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
