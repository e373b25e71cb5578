/// <summary>
/// A bullet that carries a buff skill to the friend it hits.
/// </summary>
public interface IBuffBullet
{
	MFDefine.SKILLS InstantSkillType { get; set; }
	int BuffLevel { get; set; }
}
