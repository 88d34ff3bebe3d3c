/*
 * Tutorial goal that completes when the player sends a put-block action for a given block type.
 * The action service passed in is cast to ITutorialProcessActionService, whose Sent event is
 * watched after Activate. Each PUT_BLOCK_ACTION has its block type read from block_tdl by
 * TDLBlockParser.ExtractType and compared with _blockId. Destroy detaches the handler through the
 * base class and then drops the service reference.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Service.Network;
using Planet.Service.Tutorial;
using protocol;

namespace Planet.Model.Tutorial
{
    public class PutBlockTutorialGoal : TutorialGoal
    {
        /// <summary>
        /// Not readonly because Destroy clears it.
        /// </summary>
        private ITutorialProcessActionService _processActionService;
        private readonly IBlockSet _blockSet;
        private readonly int _blockId;

        public PutBlockTutorialGoal(IProcessActionService processActionService, IBlockSet blockSet, int blockId)
        {
            // A direct cast, so a service that does not implement ITutorialProcessActionService
            // throws InvalidCastException here.
            _processActionService = ((ITutorialProcessActionService) processActionService);
            _blockSet = blockSet;
            _blockId = blockId;
        }

        private void TutorialProcessActionServiceOnSent(ProtoAction protoAction)
        {
            if (protoAction.ProtoActionType == pMessage.Type.PUT_BLOCK_ACTION)
            {
                var putActionRecord = protoAction.Msg.put_block_action;
                var blockId = TDLBlockParser.ExtractType(putActionRecord.block_tdl);
                // Actions of other types, and put actions for other blocks, leave the goal
                // waiting.
                if (blockId == _blockId)
                {
                    CompleteGoal();
                }
            }
        }

        public override string Description
        {
            get { return string.Format(LangResources.Tutorial.Put, _blockSet[_blockId].GetName(0)); }
        }

        public override void Activate()
        {
            _processActionService.Sent += TutorialProcessActionServiceOnSent;
        }

        public override TutorialGoalType Type
        {
            get { return TutorialGoalType.PutBlock; }
        }

        protected override void CompleteGoal(bool autoComplete = false)
        {
            base.CompleteGoal(autoComplete);
            _processActionService.Sent -= TutorialProcessActionServiceOnSent;
        }

        public override void Destroy()
        {
            // base.Destroy runs CompleteGoal, which detaches from Sent through this field. Nulling
            // the field before that call would throw.
            base.Destroy();
            _processActionService = null;
        }
    }
}
