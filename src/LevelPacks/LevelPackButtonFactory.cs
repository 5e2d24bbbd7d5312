/*
 * Builds one button per level pack and fills its info view from the pack config. The star pack's
 * button comes first, and only when the star pack has levels. The regular packs follow in index
 * order.
 */
using System.Collections.Generic;
using UnityEngine;
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{
	public class LevelPackButtonFactory : TapFactory<LevelPackButton>
	{
		[Inject] private LevelPacksConfig levelPacksConfig;

		public List<LevelPackButton> GetButtons()
		{
			// The capacity leaves room for the optional star button.
			var list = new List<LevelPackButton>(levelPacksConfig.NumPacks + 1);
			if( levelPacksConfig.starPack.NumLevels > 0 )
				list.Add(GetInstance(StarPack.ID));
			
			for( int i = 0; i < levelPacksConfig.NumPacks; ++i )
				list.Add(GetInstance(i));

			return list;
		}

		public LevelPackButton GetInstance(int packID)
		{
			var button = GetInstance();
			var infoView = button.GetComponent<LevelPackInfoView>();

			var packData = packID == StarPack.ID ? levelPacksConfig.starPack : levelPacksConfig.GetPack(packID);

			SetData(infoView, packData, packID);

			return button;		}

		public static void SetData(LevelPackInfoView infoView, LevelPackData data, int packID)
		{
			bool star = packID == StarPack.ID;
			
			// The star pack shows a fixed localization key instead of its data title.
			string title = star ? "IDS_LEVEL_PACK_STAR" : data.title;
			int numLevels = data.NumLevels;
			int maxStars = data.TotalStars;
			Color color = data.color;
			infoView.SetData(packID, title, numLevels, maxStars, color, star);
		}
	}
}
