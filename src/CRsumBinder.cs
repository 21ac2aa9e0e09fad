using System;
using System.Runtime.Serialization;

namespace PltSim
{
	/// <summary>
	/// 再学習データ(RSM)読込み用: the resume file may hold only CRsumData and its PLC memory array,
	/// so any other type named in the file is refused before it is built.
	/// </summary>
	public class CRsumBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(CRsumData).FullName) {
				return typeof(CRsumData);
			}
			if (typeName == typeof(ushort[,]).FullName) {
				return typeof(ushort[,]);
			}
			throw new SerializationException("再学習データに使えない型です: " + typeName);
		}
	}
}
