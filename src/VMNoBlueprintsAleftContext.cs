/*
 * Holds one bindable texture. Texture has no setter, so the value goes through TextureProperty or,
 * from a subclass, the protected field.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMNoBlueprintsAleftContext : Context
{
	protected readonly Property<UnityEngine.Texture2D> privateTextureProperty = new Property<UnityEngine.Texture2D>();

	public Property<UnityEngine.Texture2D> TextureProperty
	{
		get { return privateTextureProperty; }
	}
	
	public UnityEngine.Texture2D Texture
	{
		get { return TextureProperty.GetValue(); }
	}
}
