namespace PltDefine
{
	// Named by a using in COmronLan.cs: nothing is defined under it.
}
