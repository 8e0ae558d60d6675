/*
 * Serves fixed, in-memory data through the IHAD interface: per-region rates and counts, plus day
 * counts and shares keyed by French descriptive labels. Each working getter builds its list the
 * first time it is called, caches it in a field, and returns that same list on every later call.
 * The class therefore keeps per-instance state, but no call order is required because each getter
 * fills its own field on demand. The two age-class getters only ever hand out an empty list that
 * callers may fill.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Interface;
using BrasaTra.Utilities;

namespace BrasaTra.Service.Concrete
{
    /// <summary>
    /// Holds all its data in private list fields; nothing outside the class assigns them, so
    /// contents come from the getters below or from callers changing a returned list.
    /// </summary>
    internal class HADMock : IHAD
    {
        /// <summary>
        /// ListClasseAge, ListIK, ListIKByAge and ListOURegion stay null until their getter first
        /// runs; after that one instance is shared with every caller.
        /// </summary>
        List<QUIClasseAge> ListClasseAge;
        List<QUOIIK> ListIK;
        List<QUOIIKClasseAge> ListIKByAge;
        List<QUOIMPP> ListMPP;
        List<OURegion> ListOURegion;

        List<OUStatutJuridique> ListOUStatutJuridique;
        List<OUMode> ListOUModeEntree;
        List<OUMode> ListOUModeSortie;

        /// <summary>
        /// Leaves every list field null, so no data is built until a getter asks for it.
        /// </summary>
        public HADMock()
        {

        }


        /// <summary>
        /// Creates an empty list on the first call and returns that cached instance from then on;
        /// nothing here adds entries, so it holds only what callers put into it.
        /// </summary>
        public List<QUIClasseAge> GetQUI()
        {
            if (ListClasseAge==null)
            {
                ListClasseAge=new List<QUIClasseAge>();
            }
            return ListClasseAge;
        }

        public List<OUStatutJuridique> GetStatutJuridique()
        {
            throw new System.NotImplementedException();
        }

        public List<OUMode> GetOUModeEntree()
        {
            throw new System.NotImplementedException();
        }

        public List<OUMode> GetOUModeSortie()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Builds the regional table once and returns the cached list afterwards. The seventeen
        /// entries are added in a fixed order, so any code that reads them by index sees the same
        /// layout on each call.
        /// </summary>
        public List<OURegion> GetOURegion()
        {
            if (ListOURegion==null)
            {
                ListOURegion= new List<OURegion>();
                // Each initializer sets only Region, TauxBrut, TauxStandardise and
                // NbrSejourJourneesPatientsActes, and within each BaseValueStructure only Courant;
                // any other members keep their default values.
                ListOURegion.Add(new OURegion{Region=RegionEnum.LRMP
	,TauxBrut=new BaseValueStructure{Courant=120}
	,TauxStandardise=new BaseValueStructure{Courant=182.8}
	,NbrSejourJourneesPatientsActes=new BaseValueStructure{Courant=3082000}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.ALPC,
	TauxBrut = new BaseValueStructure { Courant = 103 },
	TauxStandardise = new BaseValueStructure { Courant = 188.01 },
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 601000 }
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.CVdeL,
	TauxBrut = new BaseValueStructure { Courant = 187.33
},
	TauxStandardise = new BaseValueStructure { Courant = 191.24
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 737000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.PACA,
	TauxBrut = new BaseValueStructure { Courant = 186.52 },
	TauxStandardise = new BaseValueStructure { Courant = 188.19 },
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 860000 }
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Normandie,
	TauxBrut = new BaseValueStructure { Courant = 183.25 },
	TauxStandardise = new BaseValueStructure { Courant = 179.01 },
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1661000 }
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.ARA,
	TauxBrut = new BaseValueStructure { Courant = 185.91 },
	TauxStandardise = new BaseValueStructure { Courant = 181.31 },
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1522000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.IDF,
	TauxBrut = new BaseValueStructure { Courant = 191.53 },
	TauxStandardise = new BaseValueStructure { Courant = 184.53 },
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 965000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.ACAL,
	TauxBrut = new BaseValueStructure { Courant = 202.86
},
	TauxStandardise = new BaseValueStructure { Courant = 208.54
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 917000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Bretagne,
	TauxBrut = new BaseValueStructure { Courant = 191.29
},
	TauxStandardise = new BaseValueStructure { Courant = 191.75
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1637000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.BFC,
	TauxBrut = new BaseValueStructure { Courant = 185.16
},
	TauxStandardise = new BaseValueStructure { Courant = 188.61
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1557000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.PdeL,
	TauxBrut = new BaseValueStructure { Courant = 180.71
},
	TauxStandardise = new BaseValueStructure { Courant = 179.72
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 2020000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.NPdeCP,
	TauxBrut = new BaseValueStructure { Courant = 188.53
},
	TauxStandardise = new BaseValueStructure { Courant = 188.09
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1503000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Corse,
	TauxBrut = new BaseValueStructure { Courant = 183.15
},
	TauxStandardise = new BaseValueStructure { Courant = 180.14
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 81000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Guadeloupe,
	TauxBrut = new BaseValueStructure { Courant = 194.19
},
	TauxStandardise = new BaseValueStructure { Courant = 186.11
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 98000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Guyane,
	TauxBrut = new BaseValueStructure { Courant = 167.26
},
	TauxStandardise = new BaseValueStructure { Courant = 175.73
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 72000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Martinique,
	TauxBrut = new BaseValueStructure { Courant = 157.1
},
	TauxStandardise = new BaseValueStructure { Courant = 160.34
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 78000
}
});
                ListOURegion.Add(new OURegion { Region = RegionEnum.Reunion,
	TauxBrut = new BaseValueStructure { Courant = 129.79
},
	TauxStandardise = new BaseValueStructure { Courant = 157.99
},
	NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 187000
}
});

            };
            // Hands back the cached list itself rather than a copy, so a caller that adds, removes
            // or edits regions changes what every later call returns.
            return ListOURegion;
        }

        /// <summary>
        /// Builds the ten labelled entries once, then returns the same cached list on later calls.
        /// </summary>
        public List<QUOIIK> GetIK()
        {
            if (ListIK==null)
            {
                ListIK= new List<QUOIIK>();
                // PartJournees is each entry's NbrJournees divided by the total over all ten
                // entries, 4,415,891 days; for example 36414 / 4415891 ≈ 0.0082461, and the ten
                // shares add up to about 1. Changing a day count without recomputing the shares
                // breaks that relation.
                ListIK.Add(new QUOIIK {LibelleIK= "Le patient est moribond, le processus fatal progressant rapidement"
	,NbrJournees=new BaseValueStructure{Courant=36414}
	,PartJournees=new BaseValueStructure{Courant=0.00824612745196836}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient, très malade, nécessite un traitement de soutien actif",
	NbrJournees = new BaseValueStructure { Courant = 391246
},
	PartJournees = new BaseValueStructure { Courant = 0.0885995600887794
}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient est sévèrement handicapé",
	NbrJournees = new BaseValueStructure { Courant = 1065674
},
	PartJournees = new BaseValueStructure { Courant = 0.241327061741334
}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient est handicapé et nécessite une aide et des soins particuliers",
	NbrJournees = new BaseValueStructure { Courant = 1021915
},
	PartJournees = new BaseValueStructure { Courant = 0.231417623306372
}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient nécessite une aide suivie et des soins médicaux fréquents",
	NbrJournees = new BaseValueStructure { Courant = 769639
},
	PartJournees = new BaseValueStructure { Courant = 0.17428849579847
}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient nécessite une aide occasionnelle, mais peut prendre en charge la plupart des soins personnels",
	NbrJournees = new BaseValueStructure { Courant = 569259
},
	PartJournees = new BaseValueStructure { Courant = 0.128911469961555
}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient est capable de se prendre en charge, mais est incapable de mener une vie normale ou de travailler",
	NbrJournees = new BaseValueStructure { Courant = 333546 },
	PartJournees = new BaseValueStructure { Courant = 0.0755331143816729 }
});
                ListIK.Add(new QUOIIK {LibelleIK= "Le patient est capable de réaliser les activités normales de la vie quotidienne avec effort, quelques symptômes ou signes mineurs",
	NbrJournees=new BaseValueStructure{Courant=154901}
	,PartJournees=new BaseValueStructure{Courant=0.0350780850342547}
});
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient est capable de réaliser les activités normales de la vie quotidienne, symptômes ou signes mineurs de la maladie",
	NbrJournees = new BaseValueStructure { Courant = 33661 },
	PartJournees = new BaseValueStructure { Courant = 0.00762269720878527 }
});
                // The entries run from the most severe description down to no sign of disease, and
                // code that reads them by position depends on this order.
                ListIK.Add(new QUOIIK { LibelleIK = "Le patient ne présente aucun signe ou symptôme de maladie)",
	NbrJournees = new BaseValueStructure { Courant = 39636 },
	PartJournees = new BaseValueStructure { Courant = 0.00897576502680886 }
});

            }
            // Returns the shared cached list, so changes a caller makes are visible to every later
            // caller.
            return ListIK;
        }

        /// <summary>
        /// Like GetQUI, creates an empty list on the first call and returns that cached instance
        /// afterwards; it contains only entries that callers add.
        /// </summary>
        public List<QUOIIKClasseAge> GetIKByClasseDAge()
        {

            if (ListIKByAge==null)
            {
                ListIKByAge= new List<QUOIIKClasseAge>();

            }
            return ListIKByAge;
        }
    }
}
