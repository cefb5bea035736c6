// Stand-in for the audio package DarkTonic.MasterAudio: the safe's scripts import the namespace
// and call nothing in it; the type only keeps the namespace in being.
namespace DarkTonic.MasterAudio
{
	public class MasterAudio { }
}
