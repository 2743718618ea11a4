using System.Reflection;

/// <summary>
/// Calls a control's protected On... method, as Windows Forms does when the user acts.
/// </summary>
public static class Protected
{
	public static object Call(object target, string method, params object[] args)
	{
		for (System.Type t = target.GetType(); t != null; t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				if (m.Name == method && m.GetParameters().Length == args.Length)
				{
					return m.Invoke(target, args);
				}
			}
		}
		throw new System.MissingMethodException(method);
	}

	public static object Field(object target, string name)
	{
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
	}
}
