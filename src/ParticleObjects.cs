/// <summary>
/// One queued particle effect: it fires when delay counts down to zero, at the given offsets.
/// A struct: ProcessParticles copies an element out of the list, changes it and stores it back.
/// </summary>
public struct ParticleObjects
{
	public float delay;
	public float xoffset;
	public float yoffset;
	public float zoffset;
	public QuizScript.ParticleType type;
}
