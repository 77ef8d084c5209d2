/*
 * Presents a native fire-skill trigger action in a property grid. The grid gets four asset-name
 * strings (Skill, Source, Target, Location) chosen with AssetChooserCopy, three flags, and the
 * DelayTime shared by all trigger actions. Each of these accessors forwards to a matching
 * Action_FireSkill__ function with the stored pointer, while reorder, comment and serialize calls
 * go through the TriggerAction__ functions after upcasting. No value is cached, so every read
 * reflects native state. The pointer is null until SetBaseAction supplies one.
 */
using System.Drawing.Design;

namespace QuestEditor
{
    public class ActionProperties_FireSkill : ManagedActionProperties
    {
        public ActionProperties_FireSkill(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_FireSkill* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            // The upcast does not move the address, so the base functions assume the TriggerAction
            // part sits at the start of the fire-skill action.
            return (GAME.TriggerAction*) action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // The old action goes to TriggerAction__dt before newAction is stored. newAction is
            // cast to Action_FireSkill* without a check, so the caller must supply an action of
            // this kind.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*) action);
            this.action = (GAME.Action_FireSkill*)newAction;
        }
        public override unsafe void RemoveFromParent()
        {
            InternalInterface.TriggerAction__RemoveFromParent((GAME.TriggerAction*) action);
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
        public unsafe string Skill
        {
            // Reading builds a new managed string from the native text on every call; writing
            // converts the value with ConvertString first.
            get
            {
                return new string(InternalInterface.Action_FireSkill__Skill(action));
            }
            set
            {
                InternalInterface.Action_FireSkill__SetSkill(action, InternalInterface.ConvertString(value));
            }
        }

        /// <summary>
        /// Source, Target and Location follow the same pattern as Skill, each with its own native
        /// getter and setter pair.
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string Source
        {
            get
            {
                return new string(InternalInterface.Action_FireSkill__Source(action));
            }
            set
            {
                InternalInterface.Action_FireSkill__SetSource(action, InternalInterface.ConvertString(value));
            }
        }

        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string Target
        {
            get
            {
                return new string(InternalInterface.Action_FireSkill__Target(action));
            }
            set
            {
                InternalInterface.Action_FireSkill__SetTarget(action, InternalInterface.ConvertString(value));
            }
        }

        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string Location
        {
            get
            {
                return new string(InternalInterface.Action_FireSkill__Location(action));
            }
            set
            {
                InternalInterface.Action_FireSkill__SetLocation(action, InternalInterface.ConvertString(value));
            }
        }

        /// <summary>
        /// AllowInterruptions is a plain bool passed straight to and from the native action.
        /// </summary>
        public unsafe bool AllowInterruptions
        {
            get
            {
                return InternalInterface.Action_FireSkill__AllowInterruptions(action);
            }
            set
            {
                InternalInterface.Action_FireSkill__SetAllowInterruptions(action, value);
            }
        }

        /// <summary>
        /// The grid shows this flag as UseActionTarget, but it reads and writes the native
        /// FireOnTarget value.
        /// </summary>
        public unsafe bool UseActionTarget
        {
            get
            {
                return InternalInterface.Action_FireSkill__FireOnTarget(action);
            }
            set
            {
                InternalInterface.Action_FireSkill__SetFireOnTarget(action, value);
            }
        }
        /// <summary>
        /// Shown as QuestSkill; it is backed by the native IsQuestSkill getter and the
        /// SetQuestSkill setter.
        /// </summary>
        public unsafe bool QuestSkill
        {
            get
            {
                return InternalInterface.Action_FireSkill__IsQuestSkill(action);
            }
            set
            {
                InternalInterface.Action_FireSkill__SetQuestSkill(action, value);
            }
        }
        /// <summary>
        /// Serialization uses the shared TriggerAction routine with the caller's stream; the
        /// wrapper adds nothing to what is written.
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
        /// <summary>
        /// DelayTime lives on the TriggerAction base, so it is read through the upcast pointer
        /// rather than through an Action_FireSkill accessor.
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
