// Stand-in for DG.Tweening (DOTween), DarkTonic.MasterAudio and SimpleJSON: the scripts only name these namespaces in
// using lines, so each holds one empty type.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}

namespace DarkTonic.MasterAudio
{
	public static class MasterAudio
	{
	}
}

namespace SimpleJSON
{
	public static class JSON
	{
	}
}
