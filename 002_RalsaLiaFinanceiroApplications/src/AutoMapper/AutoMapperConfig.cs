/*
 * Configures AutoMapper's static Mapper with two profiles, one for each mapping direction, so
 * RegisterMappings must run before any static mapping call.
 */
using AutoMapper;

namespace RalsaLia.Financeiro.Applications.AutoMapper
{
    public class AutoMapperConfig
    {
        public static void RegisterMappings()
        {
            Mapper.Initialize(x =>
            {
                x.AddProfile<DomainToModelMappingProfile>();
                x.AddProfile<ModelToDomainMappingProfile>();
            });
        }
    }
}
