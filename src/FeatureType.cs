/// <summary>
/// Enumerates three kinds of landform, with Mountains as the default zero value.
/// </summary>
public enum FeatureType
{
	Mountains,
	Hills,
	Plateaus,
}
