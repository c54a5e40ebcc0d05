/// <summary>
/// Enums naming object kinds, a pick position and a bullet type.
/// </summary>
public class TPSA_Object
{
	public enum Type { Weapon, Item }
}

public class TPSA_PickPosition
{
	public enum Position { Hand }
}

public class TPSA_BulletType
{
	public enum Type { Bullet }
}
