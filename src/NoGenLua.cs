using System;
/// <summary>
/// 让Unity的工具不再生成接口变量
/// </summary>
public sealed class NoGenLua : Attribute{
	/// <summary>
	/// Marks a type so Unity's tool no longer generates interface variables for it.
	/// </summary>
	public NoGenLua():base(){
		
	}
}
