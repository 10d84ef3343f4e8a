using UnityEngine;

// Marks a field that the inspector shows but does not let one edit.
public class ReadonlyAttribute : PropertyAttribute { }
