/// <summary>
/// Lists the three axes X, Y and Z as distinct named values.
/// </summary>
public enum ConstraintAxis { X, Y, Z };
