// Stand-in for the DomainValidation package (specification pattern), which the registry does not serve.
// Only the members that this project calls.
namespace DomainValidation.Interfaces.Specification
{
    public interface ISpecification<in TEntity>
    {
        bool IsSatisfiedBy(TEntity entity);
    }
}

namespace DomainValidation.Interfaces.Validation
{
    using DomainValidation.Validation;

    public interface IValidation<in TEntity>
    {
        ValidationResult Validate(TEntity entity);
    }
}
