/*
 * Serializable reorderable array of level config assets, giving an editable ordered level list.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;
using PrineRex.Utils.ReorderableList;

namespace PrineRex.LevelPacks
{
	[Serializable]
	[UsedImplicitly]
	public class LevelPackDataList : ReorderableArray<LevelConfig>
	{
	}
}
