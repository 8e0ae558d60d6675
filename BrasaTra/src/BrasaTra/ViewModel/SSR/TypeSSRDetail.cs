/*
 * Declares TypeSSRDetail, an enum with two values, HC and HTP, in the SSR view-model namespace.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

using BrasaTra.BusinessEntity;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Service;
using BrasaTra.Utilities;

namespace BrasaTra.ViewModel.SSR
{
    public enum TypeSSRDetail { HC, HTP };
}
