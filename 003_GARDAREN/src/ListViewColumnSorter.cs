using System.Windows.Forms;
using System.Collections;

/// <summary>
///
/// ファイル名		：ListViewColumnSorter.cs	ListView項目並び替え
///
/// </summary>
/// <remarks>
/// http://www.atmarkit.co.jp/fdotnet/dotnettips/460datagridcolsort/datagridcolsort.html
/// </remarks>
public class ListViewColumnSorter : IComparer
{
    /// <summary>
    /// 現在どの列でソートされているか示す整数値が入る
    /// </summary>
    private int ColumnToSort;
    /// <summary>
    /// どっち向きでソートされているのかを示す
    /// </summary>
    private SortOrder OrderOfSort;
    /// <summary>
    /// 文字列の大小比較を行うために使われるオブジェクトが入る
    /// </summary>
    private CaseInsensitiveComparer ObjectCompare;

    /// <summary>
    /// クラス構築
    /// </summary>
    public ListViewColumnSorter()
    {
        // ソートを初期化
        ColumnToSort = 0;
        // ソート方向なしで初期化
        OrderOfSort = SortOrder.None;
        // 文字列の大/小で比較しないオブジェクトを作る
        ObjectCompare = new CaseInsensitiveComparer();
    }

    /// <summary>
    /// x と yを比較
    /// x が y より小さいとき、-1
    /// x と y が等しいとき、0 
    /// x が y より大きいとき、1
    /// を返す
    /// </summary>
    public int Compare(object x, object y)
    {
        // Columns are compared as text, ignoring case, so numbers sort by their characters: "10"
        // comes before "9".
        int compareResult;
        ListViewItem listviewX, listviewY;

        //ソートの対象をListViewItem型にキャスト
        listviewX = (ListViewItem)x;
        // Both items must be ListViewItem and have a subitem at ColumnToSort, or the cast or the
        // indexer throws.
        listviewY = (ListViewItem)y;
        //型変換されたListViewItem型のオブジェクトのソートしたい列の文字列を比較
        compareResult = SortByTagObject ? ObjectCompare.Compare(listviewX.Tag, listviewY.Tag)
            : ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
        //ソートの方向にあった値を返す
        if (OrderOfSort == SortOrder.Ascending)
        {
            //昇順であればそのまま返す
            return compareResult;
        }
        else if (OrderOfSort == SortOrder.Descending)
        {
            // 降順ならマイナスを付けて返す
            return (-compareResult);
        }
        else
        {
            // ソート方向なしなら等しいとみなす
            return 0;
        }
    }

    /// <summary>
    /// ソートする列の番号を設定
    /// </summary>
    public int SortColumn
    {
        set
        {
            // The value is not range-checked here; an index past an item's subitems fails later in
            // Compare.
            ColumnToSort = value;
        }
        get
        {
            return ColumnToSort;
        }
    }

    /// <summary>
    /// Compares the items' Tags (such as file names) instead of a column's text.
    /// </summary>
    public bool SortByTagObject { get; set; }

    /// <summary>
    /// ソートする方向を設定
    /// </summary>
    public SortOrder Order
    {
        get
        {
            return OrderOfSort;
        }
        set
        {
            // None makes Compare treat every pair as equal.
            OrderOfSort = value;
        }
    }
}
