namespace BranoZa
{
    /// <summary>
    /// Same names and values as the enum in BranoZa.Annotations, but a separate type; the two do
    /// not convert implicitly.
    /// </summary>
    [System.Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [System.Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// This copy has no WithInheritors member.
        /// </summary>
        WithMembers = Itself | Members,
    }
}
