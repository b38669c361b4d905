using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

//
// Les informations générales relatives à un assembly dépendent de 
// l'ensemble d'attributs suivant. Changez les valeurs de ces attributs pour modifier les informations
// associées à un assembly.
//
[assembly: AssemblyTitle("Guitar")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Guitar")]
[assembly: AssemblyCopyright("Copyright ©  2010")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// L'intervention de ComVisible à la valeur false rend les types invisibles dans cet assembly
// pour les composants COM.  Si vous devez accéder à un type dans cet assembly à partir de 
// COM, affectez à l'attribut ComVisible la valeur true sur ce type.
[assembly: ComVisible(false)]


[assembly: ThemeInfo(
    ResourceDictionaryLocation.None, //l'emplacement où se trouvent les dictionnaires de ressources
                                     //spécifiques au thème
                                     //(utilisé si une ressource est introuvable dans la page, 
                                     // ou dans le dictionnaire de ressources de l'application)
    ResourceDictionaryLocation.SourceAssembly //l'emplacement où se trouve le dictionnaire de ressources générique
                                              //(utilisé si une ressource est introuvable dans la page, 
                                              // dans l'application ou dans l'un des dictionnaires de ressources spécifiques
                                              //au thème)
)]


//Les informations de version pour un assembly se composent des quatre valeurs suivantes :
//
//      Version principale
//      Version mineure 
//      Numéro de build
//      Révision
//
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
