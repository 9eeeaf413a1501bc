/*
 * Random generator of NPC details, backed by fixed Spanish string tables of motivations, places,
 * demeanors, roles, traits and quirks. Gimme maps an NPCFields value to one table and returns one
 * uniformly chosen entry. GimmeX and Gimme5 repeat that draw independently, so a list can contain
 * the same entry more than once. Several tables also contain repeated strings, which raises the
 * odds of those entries. Names are not drawn from these tables; they come from a separate
 * NamesService.
 */
using System;
using System.Collections.Generic;

namespace ObmeRa.Shared.UrbanShadows;

public class NPCManager
{
	/// <summary>
	/// Each value selects exactly one table in Gimme's switch.
	/// </summary>
	public enum NPCFields
	{ 
		motive,
		trait,
		quirck,
		role
	}

	/// <summary>
	/// One Random per manager, so successive draws continue a single sequence instead of reseeding
	/// on each call.
	/// </summary>
	Random random = new Random();

	NamesService namesService = new NamesService();

	/// <summary>
	/// Forwards the count to NamesService unchanged; the default is five.
	/// </summary>
	public List<FullName> GimeNames(int howMany = 5)
	{
		return namesService.GimeNames(howMany);
	}

	/// <summary>
	/// 60 entries, returned verbatim. Five strings appear twice, including 'obtener una dosis de
	/// sangre/drogas/magia' and 'asegurar más poder/dinero/influencia', so each of them comes up
	/// with chance 2/60, or 1/30, per draw.
	/// </summary>
	List<string> NPCMotivaciones = new List<string>()
	{
		"Conseguir más poder/dinero/influencia",
		"hacerme un nombre",
		"vengar a un hermano/progenitor/ser querido",
		"destruir el sistema",
		"proteger un lugar o establecimiento neutral",
		"conseguir una dosis de sangre/drogas/sexo",
		"encontrar la forma de poner fin a este réquiem",
		"deleitarme con el derroche sin sentido",
		"proteger mi reputación",
		"resarcir a quien ha sufrido una injusticia",
		"ofrecer perdón a los culpables",
		"descubrir la verdad sobre Watanabe",
		"encontrar el ingrediente perfecto para un ritual",
		"construir algo hermoso en Center City",
		"terminar mi obra maestra",
		"dar a los que no tienen suficiente",
		"ascender puestos en la empresa",
		"encontrar una forma de quedarme en esta ciudad/esta dimensión/este plano",
		"volver a conectar con mi cónyuge/amante tras habernos distanciado",
		"compartir mi dolor con el mundo.",
		"ser una voz para los muertos",
		"acumular influencia sobre los NPC de estado-3",
		"perseguir un interés amoroso apático",
		"perseguir la última tendencia",
		"crear un espacio seguro para los seres queridos",
		"comprar una ubicación o propiedad",
		"Poder",
		"completar una obra magna",
		"anular los sistemas de poder existentes",
		"encontrar seguidores/admiradores leales",
		"adquirir entrenamiento en una habilidad",
		"obtener una dosis de sangre/drogas/magia",
		"hacer algo inequívocamente bueno",
		"romper la historia de toda una vida",
		"proteger una parte/ubicación neutral",
		"volver a conectar con un ser querido separado",
		"restaurar una facción a su antigua gloria",
		"encontrar y apoyar a una estrella en ascenso",
		"proteger el estado de aliado o empleador",
		"obtener una dosis de sangre/drogas/magia",
		"asegurar más poder/dinero/influencia",
		"desestabilizar una facción controladora",
		"recuperar algo robado",
		"completar una obra magna",
		"humillar a un rival o enemigo",
		"volver a conectar con un ser querido separado",
		"asegurar más poder/dinero/influencia",
		"vengar a un ser querido caído",
		"aumentar/mantener el estatus dentro de la ciudad",
		"proteger una parte/ubicación neutral",
		"encontrar un superior empleador/facción",
		"crea algo hermoso en la ciudad",
		"encuentra un nuevo protegido",
		"descubre una verdad mágica",
		"resuelve un conflicto favorablemente",
		"asegura una posición de autoridad",
		"adquiere entrenamiento en una habilidad",
		"únete a una facción importante",
		"roba un artefacto mágico",
		"venga a un ser querido caído",
	};

	/// <summary>
	/// The first entry holds two locations joined by a comma, yet it counts as a single item.
	/// </summary>
	List<string> Places = new List<string>() {
		"Un solar de construcción abandonado, el despacho de un abogado de dudosa reputación",
		"una plaza de la ciudad con una majestuosa fuente",
		"un puente que está pidiendo a gritos que lo reparen",
		"un oscuro cruce iluminado por una farola que no deja de zumbar",
		"un estadio deportivo en silencio",
		"un callejón entre dos tiendas cerradas",
		"un silencioso andén del metro",
		"el ático de un brillante rascacielos",
		"un cementerio de la ciudad olvidado hace mucho tiempo",
		"el aparcamiento de un vendedor de coches de poca monta",
		"una discoteca de música machacona",
		"un mercado agrícola",
		"un cochambroso bar de rock",
		"un restaurante de mala muerte casi a las afueras de la ciudad",
		"un sendero de un parque público por el que la gente sale a correr",
		"un almacén lleno hastalos topes de envíos internacionales",
		"una ajetreada calle del centro un viernes por la noche",
		"un callejón lleno de basura e inmundicia",
		"el tejado de una casa de ladrillo con las puertas y ventanas tapiadas",
		"la amplia escalinata de un juzgado de la ciudad",
		"la biblioteca del centro al amanecer",
		" una bulliciosa estación de tren",
		"el sótano lleno de tuberías de un complejo industrial",
		"una sala de urgencias con falta de presupuesto",
		"una pista debaloncesto en mitad de la ciudad",
		"un centro cívico sumido en un mar de desesperación.",

	};

	/// <summary>
	/// Some entries pack two adjectives into one string, such as 'astuto,distante'. 'paranoico'
	/// appears three times, and 'seductor', 'profesional' and 'astuto' twice each.
	/// </summary>
	List<string> Demeanors = new List<string>()
	{
		"agresivo",
		"encantador",
		"sereno",
		"paranoico",
		"alienígena",
		"excéntrico",
		"seductor",
		"indómito",
		"calculador",
		"desapegado",
		"amistoso",
		"volatil",
		"beligerante",
		"asediado",
		"frenético",
		"astuto,distante",
		"manipulador",
		"paranoico",
		"calmante",
		"anticuado",
		"confuso",
		"manso,",
		"astuto",
		"emotivo",
		"obsesivo",
		"estoico",
		"corporativo",
		"profesional",
		"paranoico",
		"inestable,anticuado",
		"salvaje",
		"seductor",
		"grosero",
		"profesional",
		"reservado",
		"desaliñado",
		"siniestro",
		"inquieto",
		"violento",
		"brusco",
		"astuto",
		"impulsivo,melancólico",
		"caprichoso",
		"distante",
		"extraño",
		"desesperado",
		"ingenioso",
		"coqueto",
		"raro",
		"contemplativo",
		"sentimental",
		"insensible",
		"resentido",
		"vacilón",
		"enérgico"
	};

	/// <summary>
	/// 33 entries; 'investigador' appears twice, which gives it a 2/33 chance per draw.
	/// </summary>
	List<string> Roles = new List<string>()
	{
		"transient",
		"transitorio",
		"inversionista",
		"reparador",
		"investigador",
		"estudiante",
		"facultad",
		"investigador",
		"ejecutor",
		"empresario",
		"corredor de poder",
		"aristocracia",
		"líder",
		"manipulador",
		"mensajero",
		"esclavo",
		"enviado",
		"cuidador",
		"legislador",
		"periodista",
		"negociador",
		"heredero",
		"funcionario de la ciudad",
		"ladrón",
		"propietario",
		"voyeur",
		"élite",
		"organizador",
		"curador",
		"creador",
		"patrocinador",
		"corredor",
		"recién llegado"
	};

	/// <summary>
	/// 21 entries. From ' no verbal' onward, each starts with a space that Gimme returns unchanged,
	/// so ' cabello inusual' and 'cabello inusual' are distinct strings that each have a 1/21
	/// chance.
	/// </summary>
	List<string> Traits = new List<string>()
	{
		"tic nervioso",
		"habla curiosa",
		"demasiado enfático",
		"cabello inusual", 
		"ojos inusuales", 
		"perforado/tatuado",
		"deformado mágicamente", 
		"accesorios extraños", 
		"aura extraña", 
		"hechizante", 
		"obligado por contratos", 
		" no verbal",
		" físicamente frágil",
		" cabello inusual",
		" cicatriz mágica/maldita",
		" pasatiempos mundanos",
		" monocromático" ,
		" perforado/tatuado",
		" ojos inusuales" ,
		" aura extraña" ,
		" accesorios notables"
	};

	/// <summary>
	/// 31 entries; the last seven start with a space, which is returned as is.
	/// </summary>
	List<string> Quirks = new List<string>()
	{
		"maestro de los alias", 
		"escapa repetidamente del peligro ileso", 
		"enemigos con un PNJ de estado 3", 
		"colecciona secretos sobrenaturales",
		"tiene un grupo de mortales enamorados", 
		"conoce a todos (y sus secretos)",
		"defiende una nueva causa cada semana",
		"colecciona arte imbuido de magia",
		"cambia constantemente de romántico socios",
		"empeñados en la neutralidad en todos los conflictos",
		"trae mala suerte donde quiera que vayan",
		"lanza una moneda para tomar decisiones",
		"Una herida nueva cada vez que lo ves",
		"tiene varias mascotas fantasma",
		"aparece sin avisar",
		"Perdiendo la fe en su circulo",
		"muy en deuda con un status-3 NPC",
		"asustado de rumores y chismorreos",
		"perpetuamente lamentando una perdida personal",
		"siempre cominedo algo",
		"vende información comprometida",
		"pertenece a un segundo circulo",
		"incapaz de llegar a ninguna parte a tiempo",
		"comprometido con un rígido código de ética",
		" involucrado románticamente con un rival",
		" enamorado de un pasatiempo mortal",
		" siempre acompañado por lacayos",
		" profundamente preocupado por la apariencia",
		" adopta la moda extravagante",
		" comercia con componentes rituales",
		" lidera un doble mortal vida"
		};
	/// <summary>
	/// Picks an index uniformly in [0, Count), so each entry has chance 1/Count per draw; for a
	/// trait that is 1/21. A value outside the four NPCFields cases, such as a cast integer, throws
	/// SwitchExpressionException before any random draw happens.
	/// </summary>
	public string Gimme(NPCFields field)
	{
		var items = field switch
		{
			NPCFields.trait => Traits,
			NPCFields.motive => NPCMotivaciones,
			NPCFields.quirck => Quirks,
			NPCFields.role => Roles,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(field)
		};

		var selected = random.Next(items.Count);
		return items[selected];
	}

	/// <summary>
	/// Each draw is independent, so results can repeat. An amount of zero or less returns an empty
	/// list.
	/// </summary>
	public List<string> GimmeX(NPCFields field, int amount)
	{
		var draws = new List<string>();
		for (int i = 0; i < amount; i++)
		{
			draws.Add(Gimme(field));
		}
		return draws;
	}
	/// <summary>
	/// Fixed count of five, matching the default of GimeNames.
	/// </summary>
	public List<string> Gimme5(NPCFields field)
	{
		return GimmeX(field, 5);
	}
}
