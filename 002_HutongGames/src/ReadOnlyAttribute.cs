using UnityEngine;

/// <summary>
/// Shows a field read-only in the inspector.
/// </summary>
public class ReadOnlyAttribute : PropertyAttribute
{
}
