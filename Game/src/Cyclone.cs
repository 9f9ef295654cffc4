/// <summary>The namespace eight scripts name in a using line; nothing in them binds through it, so it holds one empty type.</summary>
namespace Cyclone
{
	static class CycloneNamespace
	{
	}
}
