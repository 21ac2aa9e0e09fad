/*
 * Value record of one device block's use flag and two bounds.
 */
namespace PltSim
{	public struct DEV_BLOCK_WORK
	{ public bool bUse;						//ブロックデータあり・なし
		public int iTopDevNmb;			//先頭が最初のデータ位置を記録
		public int iEndDevNmb;			//末尾がデータ数
	}
}
