namespace CoolPrintPreview
{
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>
	/// ページごとの表示イメージデータリスト
	/// </summary>
	internal class PageImageList : List<Image>
	{
	}
}
