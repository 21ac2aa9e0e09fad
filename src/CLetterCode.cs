namespace PltSim
{
	/// <summary>
	/// The control characters of SIO as char constants, so they go into a char buffer and compare
	/// with a received char without a cast.
	/// </summary>
	public static class CLetterCode
	{
		public const char ENQ = (char)SIO.ENQ;		// 通信制御コード（読み出し・書込み）
		public const char ACK = (char)SIO.ACK;		// 正常応答
		public const char NAK = (char)SIO.NAK;		// 異常応答
		public const char CR  = (char)SIO.CR;		// デリミタ
		public const char LF  = (char)SIO.LF;		// デリミタ
	}
}
