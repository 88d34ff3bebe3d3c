/*
 * Contract for block interaction at screen positions: starting and stopping digs, removing,
 * building and highlighting. Actions return a ProcessBlockResult, and events report dig progress,
 * selection and the opening of entities.
 */
using System;
using Planet.Model.Map.Block;
using Planet.Tools.Map;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game
{
	public interface IBlockInteractionController : IReleasable
	{
		event Action<float> DigFinished;
		event Action DigStarted;
		event Action<bool> Selected;
		event Action<Block, Vector3i> OpenEntity;
		void DigStart(Vector2 fingerPosition);
		void DigStop();
		ProcessBlockResult TryRemoveBlock(Vector2 fingerPosition, Input.DigEventArgs digEventArgs);
		void HighlightBlock(bool state, Vector2 fingerPosition);
		ProcessBlockResult Build(Vector2 fingerPosition);
	}
}
