/*
 * Wraps a native give-experience trigger action for a property grid. Three experience amounts map
 * to native slots 0, 1 and 2, shown as Normal, Epic and Legendary. RegionNumber, LocationTag and
 * TitleTag are reached through a reward-interface part, found by adding a byte offset to the
 * action's address. Shared TriggerAction functions handle delay, comments, serialization and
 * reordering. No property carries an editor attribute, so the grid uses its default editors.
 */
namespace QuestEditor
{
    public class ActionProperties_GiveExp : ManagedActionProperties
    {
        public ActionProperties_GiveExp(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        private unsafe GAME.Action_GiveExp* action;
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (GAME.TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            // TriggerAction__dt gets the old pointer before the field is replaced. The new pointer
            // is cast to Action_GiveExp* without a check.
            InternalInterface.TriggerAction__dt((GAME.TriggerAction*)action);
            this.action = (GAME.Action_GiveExp*)newAction;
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
        public unsafe int RegionNumber
        {
            get
            {
                // The action pointer is reinterpreted as byte*, so the added offset counts bytes,
                // and the sum is cast to ActionRewardInterface*. The getter takes its offset from
                // GAME.RewardInterfaceOffset.
                return InternalInterface.GIVEEXPREWARD__GetRegionNumber((GAME.ActionRewardInterface*)((byte*)action + GAME.RewardInterfaceOffset));
            }
            set
            {
                // The setter adds a literal 60 bytes. With the action at address A, the region
                // number is written through A + 60.
                InternalInterface.GIVEEXPREWARD__SetRegionNumber((GAME.ActionRewardInterface*)((byte*)action + 60), value);
            }
        }
        public unsafe string LocationTag
        {
            get
            {
                // This uses the same offset scheme as RegionNumber. The native tag text is copied
                // into a new managed string.
                return new string(InternalInterface.GIVEEXPREWARD__GetLocationTag((GAME.ActionRewardInterface*)((byte*)action + GAME.RewardInterfaceOffset)));
            }
            set
            {
                // The value is converted with ConvertString and passed to the reward interface at
                // the action address plus 60 bytes.
                InternalInterface.GIVEEXPREWARD__SetLocationTag((GAME.ActionRewardInterface*)((byte*)action + 60), InternalInterface.ConvertString(value));
            }
        }
        public unsafe string TitleTag
        {
            get
            {
                // TitleTag reads through the RewardInterfaceOffset address and writes through the
                // +60 address, the same pairing as the two properties above.
                return new string(InternalInterface.GIVEEXPREWARD__GetTitleTag((GAME.ActionRewardInterface*)((byte*)action + GAME.RewardInterfaceOffset)));
            }
            set
            {
                InternalInterface.GIVEEXPREWARD__SetTitleTag((GAME.ActionRewardInterface*)((byte*)action + 60), InternalInterface.ConvertString(value));
            }
        }
        /// <summary>
        /// ExperienceNormal maps to native slot 0 (Exp0). Epic and Legendary below use slots 1 and
        /// 2, each through its own getter and setter.
        /// </summary>
        public unsafe int ExperienceNormal
        {
            get
            {
                return InternalInterface.Action_GiveExp__Exp0(action);
            }
            set
            {
                InternalInterface.Action_GiveExp__SetExp0(action, value);
            }
        }

        public unsafe int ExperienceEpic
        {
            get
            {
                return InternalInterface.Action_GiveExp__Exp1(action);
            }
            set
            {
                InternalInterface.Action_GiveExp__SetExp1(action, value);
            }
        }
        public unsafe int ExperienceLegendary
        {
            get
            {
                return InternalInterface.Action_GiveExp__Exp2(action);
            }
            set
            {
                InternalInterface.Action_GiveExp__SetExp2(action, value);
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
        /// DelayTime is stored on the TriggerAction base, not on the reward interface, so it needs
        /// no offset.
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
