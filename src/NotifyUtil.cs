using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's message hub. A message is an enum value whose name is the name of the method that
/// handles it: SendNotifyToUI calls that method on every script of the active objects that has
/// one (the panels of the open screen), SendNotifyToGamePlayPanelController calls it on the
/// GamePlayPanelController. The body is passed when the method takes one argument, as
/// SendMessage does.
/// </summary>
public class NotifyUtil
{
	public static void SendNotifyToUI(GamePlayPanelEnum msg, object body)
	{
		MonoBehaviour[] behaviours = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
		foreach (MonoBehaviour behaviour in behaviours)
		{
			if (behaviour != null && behaviour.gameObject.activeInHierarchy)
			{
				CallByName(behaviour, msg.ToString(), body);
			}
		}
	}

	public static void SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum msg, object body)
	{
		if (GamePlayPanelController.getInstance() != null)
		{
			CallByName(GamePlayPanelController.getInstance(), msg.ToString(), body);
		}
	}

	/// <summary>
	/// Calls the receiver's method of that name (any access level, also inherited) taking no
	/// argument or one argument that the body fits; a missing method is skipped.
	/// </summary>
	private static void CallByName(MonoBehaviour receiver, string methodName, object body)
	{
		for (Type type = receiver.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
		{
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (method.Name != methodName)
				{
					continue;
				}
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length == 0)
				{
					Invoke(method, receiver, null);
					return;
				}
				if (parameters.Length == 1)
				{
					Type parameterType = parameters[0].ParameterType;
					if (body == null)
					{
						Invoke(method, receiver, new object[] { parameterType.IsValueType ? Activator.CreateInstance(parameterType) : null });
						return;
					}
					if (parameterType.IsInstanceOfType(body))
					{
						Invoke(method, receiver, new object[] { body });
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// An exception of the receiver reaches the sender as itself, as with a direct call.
	/// </summary>
	private static void Invoke(MethodInfo method, MonoBehaviour receiver, object[] args)
	{
		try
		{
			method.Invoke(receiver, args);
		}
		catch (TargetInvocationException e)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}
}
