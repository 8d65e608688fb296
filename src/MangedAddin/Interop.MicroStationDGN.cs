/*
 * Declares local COM interfaces that carry the type identity of the MicroStation DGN interop
 * types. Only the members that KeyInFunctions reads are declared: the application's active model
 * reference and that model's selected-element enumerator.
 */
namespace Bentley.Interop.MicroStationDGN {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeIdentifier pairs this interface, by this GUID and full name, with the interop type of
    /// the same name, so the two are treated as equivalent.
    /// </summary>
    [TypeIdentifierAttribute("DD0B3F5A-E246-4944-A3F8-EB55FE7C8CAC", "Bentley.Interop.MicroStationDGN.Application")]
    [ComImportAttribute()]
    [GuidAttribute("DD0B3F5A-E246-4944-A3F8-EB55FE7C8CAC")]
    public interface Application {
        
        Bentley.Interop.MicroStationDGN.ModelReference ActiveModelReference {
            // The getter has no managed body and returns an object marshaled from a COM interface
            // pointer.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }
    }
    
    [TypeIdentifierAttribute("D0529229-7C2D-48E0-B87C-6DFA583F47D4", "Bentley.Interop.MicroStationDGN.ModelReference")]
    [ComImportAttribute()]
    [GuidAttribute("D0529229-7C2D-48E0-B87C-6DFA583F47D4")]
    public interface ModelReference {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Bentley.Interop.MicroStationDGN.ElementEnumerator GetSelectedElements();
    }
}
