namespace PltSim
{
	// ワードデバイス種別（DEVICE と同じ）
	public enum eWordKind
	{
		DevKnd08_InnerDev	= (int)DEVICE.INN_DEV_DATA	// 内部メモリ（IM、usInMemorySim[1,]）
	}
}
